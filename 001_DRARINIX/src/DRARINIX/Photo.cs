namespace DRARINIX
{
    /// <summary>
    /// One row of the macro step list: the icon file and the text shown
    /// </summary>
    public class Photo
    {
        public string Name { get; set; }

        public string FullPath { get; set; }
    }
}
