// Namespaces of the ERP that the partial pieces of Re_02_00 name in their using directives but
// take nothing from.
namespace Mestre.Relatorios { }
namespace mestre { }
namespace Meus_Controles.classes { }
namespace Meus_Controles.relatorios_avancados { }
namespace dataset.classes { }
