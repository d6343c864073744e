/*
 * Declares an internal class that holds no fields, methods or state.
 */
namespace DorraNo {
    internal class Pipes {
    }
}
