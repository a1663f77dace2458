/*
 * Declares a goods service status enumeration that has no members.
 */
namespace Entity
{
    public enum GoodsServiceStatus
    {
    }
}
