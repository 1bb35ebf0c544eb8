/*
 * Maps shape type names to control builders, with the key "*" holding a fallback. Registering
 * replaces any builder already stored under the same key, so the last one wins. Lookup tries the
 * exact type, then the fallback, and returns null when neither exists.
 */
using System.Collections.Generic;

namespace Pathways.UI.Builders
{
    public class ShapeControlBuildersCollection
    {
        private readonly Dictionary<string, IShapeControlBuilder> _controlBuilders = new Dictionary<string, IShapeControlBuilder>();
        /// <summary>
        /// Registering "*" through RegisterControlBuilder also sets the fallback, because it shares
        /// this key.
        /// </summary>
        private const string DefaultControlBuilderKey = "*";
        
        public void RegisterDefaultControlBuilder(IShapeControlBuilder controlBuilder)
        {

            if (!_controlBuilders.ContainsKey(DefaultControlBuilderKey))
            {
                _controlBuilders.Add(DefaultControlBuilderKey, controlBuilder);
            }
            else
            {
                _controlBuilders[DefaultControlBuilderKey] = controlBuilder;
            }
        }

        public void RegisterControlBuilder(string shapeType, IShapeControlBuilder controlBuilder)
        {
            if (_controlBuilders.ContainsKey(shapeType))
            {
                _controlBuilders[shapeType] = controlBuilder;
            }
            else
            {
                _controlBuilders.Add(shapeType, controlBuilder);
            }
        }

        internal IShapeControlBuilder GetBuilder(string elementType)
        {
            return _controlBuilders.ContainsKey(elementType) ? _controlBuilders[elementType] : _controlBuilders.ContainsKey(DefaultControlBuilderKey) ? _controlBuilders[DefaultControlBuilderKey] : null;
        }
    }
}
