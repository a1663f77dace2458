/*
 * A goods category that carries only its identifier, which is written to TYPE_ID.
 */
namespace Entity
{
    public class MyGoodsCate
    {
        public string Id { get; set; }
    }
}
