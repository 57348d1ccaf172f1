using System.Configuration;

namespace Mestre.Properties
{
    /// <summary>
    /// Configurações do programa (app.config). A conexão aponta o PostgreSQL desta máquina.
    /// Tipo, TipoUsuario, NomeEmpresa, ProgramasUsuario e SenhaSupervisor são o substituto do
    /// login do ERP, que não faz parte destes arquivos: dizem quem é o usuário conectado.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        static readonly Settings padrao = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return padrao; } }

        [ApplicationScopedSetting, DefaultSettingValue("1")]
        public int SettingEmpresa { get { return (int)this["SettingEmpresa"]; } set { this["SettingEmpresa"] = value; } }

        [ApplicationScopedSetting, DefaultSettingValue("Host=127.0.0.1;Port=55432;Username=postgres;Database=requisicao")]
        public string Conexao { get { return (string)this["Conexao"]; } set { this["Conexao"] = value; } }

        /// <summary>Tipo do usuário conectado: 1 só solicita materiais (Solicitação de Almoxarifado).</summary>
        [ApplicationScopedSetting, DefaultSettingValue("0")]
        public int Tipo { get { return (int)this["Tipo"]; } set { this["Tipo"] = value; } }

        /// <summary>2 é o supervisor, que estorna sem liberação.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("1")]
        public int TipoUsuario { get { return (int)this["TipoUsuario"]; } set { this["TipoUsuario"] = value; } }

        [ApplicationScopedSetting, DefaultSettingValue("EMPRESA")]
        public string NomeEmpresa { get { return (string)this["NomeEmpresa"]; } set { this["NomeEmpresa"] = value; } }

        /// <summary>Programas que o usuário pode usar, separados por vírgula.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("Re_02_00,Re_08_00")]
        public string ProgramasUsuario { get { return (string)this["ProgramasUsuario"]; } set { this["ProgramasUsuario"] = value; } }

        /// <summary>Senha de liberação do supervisor (Pa_20_00); vazia, ninguém é liberado.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string SenhaSupervisor { get { return (string)this["SenhaSupervisor"]; } set { this["SenhaSupervisor"] = value; } }
    }
}
