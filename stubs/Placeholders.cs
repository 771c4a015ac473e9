// Stand-in namespaces: PersonalThemes imports these and uses nothing from them. A namespace with no
// type is not seen from another assembly, so each holds one internal placeholder.
namespace Windows.Foundation { internal sealed class Placeholder { } }
namespace Windows.UI.Core { internal sealed class Placeholder { } }
namespace Windows.UI.Input { internal sealed class Placeholder { } }
namespace Android.Views { internal sealed class Placeholder { } }
namespace Android.Content { internal sealed class Placeholder { } }
namespace Android.Graphics { internal sealed class Placeholder { } }
