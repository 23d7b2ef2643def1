/*
 * Signed values -1, 0 and +1; Negative and Decrease alias Left, Positive and Increase alias Right.
 */
namespace daldaDex.Shared
{
    public enum MoveDirection 
    {
        None = 0x00,
        Left = -0x01,
        Right = +0x01,
        Negative = Left,
        Positive = Right,
        Decrease = Left,
        Increase = Right
    }
}
