/*
 * Declares a DataCom subclass whose only member is an empty nested Options class.
 */
namespace DorraNo {
    internal class ServerComs : DataCom {
        internal class Options {
        }
    }
}
