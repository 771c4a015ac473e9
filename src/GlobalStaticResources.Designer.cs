#pragma warning disable 1591

namespace Zennovik.TimeLine {
    
    
    /// <summary>
    ///  GlobalStaticResources. Resolves resources by name through the registered library resolvers.
    /// </summary>
    public sealed class GlobalStaticResources {
        private static bool _initialized;
        
        private static System.Collections.Generic.List<System.Func<string, object>> _resolvers = new System.Collections.Generic.List<System.Func<string, object>>();
        
        static GlobalStaticResources() {
            Initialize();
        }
        
        public static void Initialize() {
            if (!_initialized) {
                _initialized = true;
                Uno.UI.GlobalStaticResources.Initialize();
                AddResolver(Uno.UI.GlobalStaticResources.FindResource);
                Uno.UI.Toolkit.GlobalStaticResources.Initialize();
                AddResolver(Uno.UI.Toolkit.GlobalStaticResources.FindResource);
            }
        }
        
        public static object FindResource(string name) {
            foreach (var res in _resolvers) {
                var value = res(name);
                if (value != null) {
                    return value;
                }
            }
            return null;
        }
        
        private static void AddResolver(System.Func<string, object> resolver) {
            _resolvers.Add(resolver);
        }
    }
}
#pragma warning restore 1591
