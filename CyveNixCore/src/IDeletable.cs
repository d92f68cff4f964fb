/*
 * Lets a caller delete an item passed as an untyped object.
 */
namespace CyveNix.Core {
    public interface IDeletable {
        void Delete(object obj);
    }
}
