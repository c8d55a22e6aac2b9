using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ODXHelpers
{
    /// <summary>
    /// Small helpers the commands use to name and create model elements.
    /// </summary>
    public static class ModelHelpers
    {
        /// <summary>
        /// Display name of an element for the history: its long name when it has a non-empty one,
        /// otherwise its short name; empty for null.
        /// </summary>
        public static string GetLongShortName(this VQualified qualified)
        {
            if (qualified == null)
            {
                return string.Empty;
            }
            if (qualified.HasLongName() && !string.IsNullOrEmpty(qualified.LongName().GetBaseMember()))
            {
                return qualified.LongName().GetBaseMember();
            }
            return qualified.GetShortName() ?? string.Empty;
        }

        /// <summary>
        /// A new, empty description owned by parent; the caller attaches it.
        /// </summary>
        public static VDescription CreateNewDescription(VOdxElement parent)
        {
            return new VDescription(parent);
        }

        /// <summary>
        /// Gives newly made texts their text identifier (TI).
        /// </summary>
        public static class OdxTiFactory
        {
            /// <summary>
            /// Sets the TI of the long name of a qualified element, or of the short label of a compu
            /// scale or scale constraint, when the text has none yet: the owner's short name followed
            /// by the text's kind, e.g. "ENGINE.LONG-NAME".
            /// </summary>
            public static void InitOdxTi(VOdxElement element)
            {
                if (element is VQualified && ((VQualified)element).HasLongName())
                {
                    InitTi(((VQualified)element).LongName(), ((VQualified)element).GetShortName() + ".LONG-NAME");
                }
                VText shortLabel = element is VCompuScale ? ((VCompuScale)element).GetShortLabel()
                                 : element is VScaleConstr ? ((VScaleConstr)element).GetShortLabel() : null;
                if (shortLabel != null)
                {
                    InitTi(shortLabel, OwnerName(element) + ".SHORT-LABEL");
                }
            }

            private static void InitTi(VText text, string ti)
            {
                if (string.IsNullOrEmpty(text.GetTi()))
                {
                    text.SetTi(ti);
                }
            }

            private static string OwnerName(VOdxElement element)
            {
                while (element != null && !(element is VQualified))
                {
                    element = element.GetParent();
                }
                return element == null ? string.Empty : ((VQualified)element).GetShortName();
            }
        }
    }
}
