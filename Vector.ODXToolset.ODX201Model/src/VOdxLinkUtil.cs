/*
 * Static helpers that climb a VOdxElement's parent chain through GetParent, starting with the
 * element itself. Each returns the first element whose tag is in a wanted set. Each returns null
 * for null input, when the chain runs out, or when an OT_Odx element is reached. GetCategory finds
 * the category container, GetLayer the nearest layer, and GetService the nearest service-like
 * element. The GetServiceFromParamIf overloads unwrap a parameter interface and pass the wrapped
 * element to GetService. GetParentOdxElementByOdxTagEnum runs the same climb for one caller-chosen
 * tag, and GetShortName reads a short name when the element is qualified.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    public class VOdxLinkUtil
    {
        /// <summary>
        /// Get Category Element of OdxElement, (i.e. VComparamSpec, VDiagLayerContainer, VFlash, VMultipleEcuJobSpec, VVehicleInfoSpec)
        /// </summary>
        public static VOdxElement GetCategory(VOdxElement iOdxElement)
        {
            if (iOdxElement == null)
            {
                return null;
            }
            // The walk starts at the element itself, so an element that is already a category is
            // returned unchanged.
            VOdxElement parent = iOdxElement;
            // Reaching the OT_Odx root ends the search with null. Example: a child of a
            // DiagLayerContainer returns that container, while an element with none of the five
            // tags above it climbs to OT_Odx and gets null.
            while (parent.GetOdxTag() != VOdxTagEnum.OT_Odx)
            {
                switch (parent.GetOdxTag())
                {
                    case VOdxTagEnum.OT_ComparamSpec:
                    case VOdxTagEnum.OT_DiagLayerContainer:
                    case VOdxTagEnum.OT_Flash:
                    case VOdxTagEnum.OT_MultipleEcuJobSpec:
                    case VOdxTagEnum.OT_VehicleInfoSpec:
                        return parent;
                }

                parent = parent.GetParent();
                // A chain that ends without an OT_Odx element, such as a detached element, also
                // yields null.
                if (parent == null)
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Get the parent layer, i.e. the closest base variant, ECU shared data, ECU variant, functional group or protocol (VLayer)
        /// </summary>
        public static VOdxElement GetLayer(VOdxElement iOdxElement)
        {
            if (iOdxElement == null)
            {
                return null;
            }
            VOdxElement parent = iOdxElement;
            // The nearest match wins: an element inside a protocol returns that protocol even if
            // further layers lie above it.
            while (parent.GetOdxTag() != VOdxTagEnum.OT_Odx)
            {
                switch (parent.GetOdxTag())
                {

                    case VOdxTagEnum.OT_BaseVariant:
                    case VOdxTagEnum.OT_EcuSharedData:
                    case VOdxTagEnum.OT_EcuVariant:
                    case VOdxTagEnum.OT_FunctionalGroup:
                    case VOdxTagEnum.OT_Protocol:
                        return parent;
                }

                parent = parent.GetParent();
                if (parent == null)
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Get the closest Service element (i.e. DiagService, Request, PosResponse, ...) to the ParamIf
        /// </summary>
        public static VOdxElement GetServiceFromParamIf(IOutParamIf iOutParamIf)
        {
            if (iOutParamIf == null)
            {
                return null;
            }
            // The output-parameter form is tried first; if IsOutputParam is true but
            // GetAsOutputParam is null, the value form is still checked.
            if (iOutParamIf.IsOutputParam() && iOutParamIf.GetAsOutputParam() != null)
            {
                return GetService(iOutParamIf.GetAsOutputParam());
            }

            if (iOutParamIf.IsValue() && iOutParamIf.GetAsValue() != null)
            {
                return GetService(iOutParamIf.GetAsValue());
            }

            return null;
        }

        public static VOdxElement GetServiceFromParamIf(IInParamIf iInParamIf)
        {
            if (iInParamIf == null)
            {
                return null;
            }
            // The input-parameter form takes precedence over the plain parameter form, with the
            // same fall-through when the first accessor returns null.
            if (iInParamIf.IsInputParam() && iInParamIf.GetAsInputParam() != null)
            {
                return GetService(iInParamIf.GetAsInputParam());
            }

            if (iInParamIf.IsParam() && iInParamIf.GetAsParam() != null)
            {
                return GetService(iInParamIf.GetAsParam());
            }

            return null;
        }
        /// <summary>
        /// Get the closest Service element (i.e. DiagService, Request, PosResponse, ...) to the DataObjectProp
        /// </summary>
        public static VOdxElement GetService(VOdxElement iOdxElement)
        {
            if (iOdxElement == null)
            {
                return null;
            }
            // The same climb as GetCategory, matching the five request, response, service and job
            // tags; the closest one wins.
            VOdxElement parent = iOdxElement;
            while (parent.GetOdxTag() != VOdxTagEnum.OT_Odx)
            {
                switch (parent.GetOdxTag())
                {
                    case VOdxTagEnum.OT_DiagService:
                    case VOdxTagEnum.OT_NegResponse:
                    case VOdxTagEnum.OT_PosResponse:
                    case VOdxTagEnum.OT_Request:
                    case VOdxTagEnum.OT_SingleEcuJob:
                        return parent;
                }

                parent = parent.GetParent();
                if (parent == null)
                {
                    return null;
                }
            }
            return null;
        }

        public static VOdxElement GetParentOdxElementByOdxTagEnum(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
        {
            if (iOdxElement == null)
            {
                return null;
            }
            VOdxElement parent = iOdxElement;
            // The end marker of the tag enum is rejected at once and never matched.
            if (iOdxTagEnum.Equals(VOdxTagEnum.endOdxTagEnum))
            {
                return null;
            }

            // Passing OT_Odx always gives null, because the loop stops at the root before
            // comparing its tag.
            while (parent.GetOdxTag() != VOdxTagEnum.OT_Odx)
            {
                if (parent.GetOdxTag().Equals(iOdxTagEnum))
                {
                    return parent;
                }

                parent = parent.GetParent();
                if (parent == null)
                {
                    return null;
                }
            }
            return null;
        }


        public static String GetShortName(VOdxElement iQualified)
        {
            // The as-cast turns null or non-VQualified input into null, so such input gives an
            // empty string instead of an exception.
            VQualified qualified = iQualified as VQualified;
            if (qualified != null)
            {
                return qualified.GetShortName();
            }

            return "";
        }
    }

}
