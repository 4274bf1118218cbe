// Stand-in for the namespaces of outside assets that some scripts import but never use: Control Freak 2's
// Base, CharCtrl and Demo, CnControls, and Unity's first-person Standard Assets. They are declared empty
// so that the scripts' `using` lines compile as they stand.
namespace ControlFreak2.Base { }
namespace ControlFreak2.CharCtrl { }
namespace ControlFreak2.Demo { }
namespace CnControls { }
namespace UnityStandardAssets.Characters.FirstPerson { }
