/*
 * Four message levels: Error is 0, Warning 1, Info 2, Notice 3.
 */
namespace DallaRia.com
{
    public enum MsgType : int { Error = 0 , Warning , Info , Notice };
}
