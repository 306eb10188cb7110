/*
 * Holds page margins added to band offsets in millimetres: 20 at the top, bottom and left, and 10
 * on the right by default.
 */
namespace Torlafen
{
    public class ClassMargins : GlobalizedObject
    {
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Left { get; set; }
        public int Right { get; set; }

        public ClassMargins()
        {
            Top = 20;
            Bottom = 20;
            Left = 20;
            Right = 10;
        }
    }
}
