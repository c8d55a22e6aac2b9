/*
 * Hands out one shared factory, created on the first Instance call, whose Make methods construct a
 * text or VT element from a parent and a tag.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Singleton that makes model elements under a given parent and tag.
    /// </summary>
    public class VOdxFactory
    {
        private static VOdxFactory mInstance;

        public static VOdxFactory Instance()
        {
            // Later calls find the field set and return the instance made by the first call.
            if (mInstance == null)
            {
                mInstance = new VOdxFactory();
            }
            return mInstance;
        }

        public VText MakeText(VOdxElement iParent, VOdxTagEnum iTagEnum)
        {
            return new VText(iParent, iTagEnum);
        }

        public VVt MakeVt(VOdxElement iParent, VOdxTagEnum iTagEnum)
        {
            return new VVt(iParent, iTagEnum);
        }
    }
}
