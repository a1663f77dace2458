/*
 * Declares a payment status enumeration that has no members.
 */
namespace Entity
{
    public enum PayStatus
    {
    }
}
