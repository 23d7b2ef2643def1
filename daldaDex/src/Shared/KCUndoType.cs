/*
 * Undo kinds coded 0 to 4; AddKeyFrame is the zero default.
 */
namespace daldaDex.Shared
{
    public enum KCUndoType
    {  
		AddKeyFrame = 0x00,  
		MoveKeyFrame = 0x01,
        DeleteKeyFrame = 0x02,
        DeleteAllKeyFrames = 0x03,
        KeyFrames = 0x04,
	}
}
