/*
 * Lists three validation depths, rising from none through quick to robust.
 */
namespace DigitalOpus.MB.Core
{
    public enum MB2_ValidationLevel
    {
        none ,
        quick ,
        robust
    }
}
