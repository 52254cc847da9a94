/*
 * Defines a set of named values with no explicit numbers, so each takes its declaration index.
 */
namespace FormAnim
{  
    public enum  Constantes
    {
        /// <summary>
        /// Left2Right is 0 and FadeOut 16; inserting a member renumbers every later one.
        /// </summary>
        Left2Right,
        Right2Left,
        Top2Bottom,
        Bottom2Top,
        GrowMoveXY,
        BottomLeft,
        BottomRight,
        BottomCenter,
        TopLeft,
        TopRight,
        TopCenter,
        LeftCenter,
        RightCenter,
        RndPoint,
        CenterScreen,
        FadeIn,
        FadeOut        
    }
}
