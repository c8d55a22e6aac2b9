/*
 * VUnresolvedIdRef pairs a key string with a VOdxElement. VUnresolvedIdRefCollection is a list of
 * these pairs that AppendNew fills one entry at a time.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
        [Serializable]
        public class VUnresolvedIdRef
        {
                public VOdxElement OdxElement
                {
                        get
                        {
                                return mElement;
                        }
                        set
                        {
                                mElement = value;
                        }
                }

                public string Key
                {
                        get
                        {
                                return mKey;
                        }
                        set
                        {
                                mKey = value;
                        }
                }
                private string mKey;
                private VOdxElement mElement;
        }

        [Serializable]
        public class VUnresolvedIdRefCollection : List<VUnresolvedIdRef>
        {
                /// <summary>
                /// Each call wraps the arguments in a new entry and appends it. Repeated
                /// key/element pairs become separate entries, and null values are stored as given.
                /// </summary>
                public void AppendNew(string iKey, VOdxElement iElement)
                {
                        VUnresolvedIdRef newElement = new VUnresolvedIdRef();

                        newElement.Key = iKey;
                        newElement.OdxElement = iElement;

                        Add(newElement);
                }
        }
}//namespace
