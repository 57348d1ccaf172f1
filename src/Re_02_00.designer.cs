namespace requisicao
{
    partial class Re_02_00
    {
    }
}
