/*
 * Category record that may point to a parent category.
 */
namespace Entity
{
    public class MyServiceCate
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public MyServiceCate Parent { get; set; }
        /// <summary>
        /// Static, so shared by all instances; null until assigned.
        /// </summary>
        public static string DefaultID;
    }

}
