/*
 * Declares a factory contract whose single method produces a new IPart.
 */
using Builder.Base.db;

namespace Builder.Base.Domain;
public interface IFactory
{
    IPart CreatePart();
}
