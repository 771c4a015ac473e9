// Stand-in for the resource resolvers of Uno.UI and Uno.UI.Toolkit: each is a name-to-object table that
// a host fills; FindResource gives null for a name that its table lacks.
using System.Collections.Generic;

namespace Uno.UI
{
    public abstract class ResourceTable<TOwner>
    {
        public static Dictionary<string, object> Resources { get; } = new Dictionary<string, object>();

        public static void Initialize() { }

        public static object FindResource(string name) => Resources.TryGetValue(name, out var value) ? value : null;
    }

    public sealed class GlobalStaticResources : ResourceTable<GlobalStaticResources> { }
}

namespace Uno.UI.Toolkit
{
    public sealed class GlobalStaticResources : ResourceTable<GlobalStaticResources> { }
}
