/*
 * Has no access modifier, so it is internal; codes run 0 to 2.
 */
namespace daldaDex
{
    enum MoveType
    {
        KeyMark = 0x00,
        KeyFrame = 0x01,
        Handle = 0x02
    }
}
