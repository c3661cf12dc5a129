/*
 * Defines two named code-set options, CodeA and CodeB.
 */
namespace SELVAZO.SERVICES
{
    public enum CodeSet
    {
        CodeA,
        CodeB
    }
}
