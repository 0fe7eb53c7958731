namespace LIS.Components
{
    /// <summary>
    /// Shapes and colour styles of MyXPButton.
    /// </summary>
    public class emunType
    {
        public enum BtnShape
        {
            Rectangle,
            Ellipse
        }

        public enum XPStyle
        {
            Default,
            Blue,
            OliveGreen,
            Silver
        }
    }
}
