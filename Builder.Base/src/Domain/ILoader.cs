/*
 * Contract for loading a symbol project into a part under a named style.
 */
using Builder.Base.Domain;

namespace Builder.Base.Domain;
public interface ILoader
{
    bool LoadSymbolProject(IPart part, string styleName);
}
