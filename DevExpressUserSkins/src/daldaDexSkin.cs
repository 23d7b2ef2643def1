/*
 * Holds a class whose single property returns a fixed pair of strings.
 */
namespace DevExpress.UserSkins
{
    public class daldaDexSkin
    {
        public daldaDexSkin()
        {
        }
        public string[] SkinInfo1
        {
            get
            {
                // Each read builds a new array, so a caller's edits never carry over to later
                // reads.
                return new string[] { "daldaDex-Darkroom", "daldadex-darkroom." };
            }
        }
    }
}
