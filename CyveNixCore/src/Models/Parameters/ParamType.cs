/*
 * Kinds of parameter; Twitter is the only value.
 */
namespace CyveNix.Core.Models.Parameters
{
    public enum ParamType
    {
        Twitter
    }
}
