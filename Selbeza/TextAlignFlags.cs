/*
 * Defines three text alignment choices, Left, Center and Right, numbered 0 to 2.
 */
using System.Windows.Forms;


namespace Selbeza
{
    //全域常數表
    public enum TextAlignFlags 
    { 
        Left, 
        Center, 
        Right 
    } 
}
