/*
 * Plain data holder that carries only a settable integer Position.
 */
namespace TormeRa
{
    public class DummyItem
    {
        public int Position { get; set; }
    }
}
