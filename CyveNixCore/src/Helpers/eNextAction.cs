/*
 * Lists the next action to take: a call, an SMS, or none.
 */
namespace CyveNix.Core.Helpers
{
    public enum eNextAction
    {
        eNextCall,
        eNextSMS,
        eNextNone
    }
}
