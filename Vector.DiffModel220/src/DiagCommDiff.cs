/*
 * Abstract base for diffs between two VDiagComm elements, extending QualifiedDiff with the diffs
 * of their shared descriptive, reference and flag properties. Every property is backed by one
 * string key in the inherited mProperties map. The getter returns the entry only when it exists
 * and has the declared diff type, and the setter replaces it. Child collections such as SDGs,
 * function-class links, protocol links and state references are kept as their own collection
 * diffs. Identifiers, semantic, diagnostic class and the boolean flags are kept as
 * PrimitiveTypeDiff values. No Accept is defined here, so routing to a visitor is left to the
 * subclasses.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public abstract class DiagCommDiff : QualifiedDiff, IDiffElement
    {
        #region Properties
        public AdminDataDiff AdminData
        {
            get
            {
                // A null map, an absent AdminData key, or an entry of another type all give null.
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("AdminData", out lPropertyTemp);
                }
                if (lPropertyTemp is AdminDataDiff)
                {
                    return (AdminDataDiff)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                // Indexer assignment adds or replaces the entry, so the last value set wins.
                mProperties["AdminData"] = value;
            }
        }

        /// <summary>
        /// Special data groups are compared as one SdgCollectionDiff, not item by item here.
        /// </summary>
        public SdgCollectionDiff SdgCollection
        {
            get
            {
                // Same lookup as AdminData, keyed by SdgCollection.
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SdgCollection", out lPropertyTemp);
                }
                if (lPropertyTemp is SdgCollectionDiff)
                {
                    return (SdgCollectionDiff)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["SdgCollection"] = value;
            }
        }

        /// <summary>
        /// Function-class links are held as a single collection diff, and its items are reached
        /// through that object.
        /// </summary>
        public FunctClassLinkCollectionDiff FunctClassLinkCollection
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("FunctClassLinkCollection", out lPropertyTemp);
                }
                if (lPropertyTemp is FunctClassLinkCollectionDiff)
                {
                    return (FunctClassLinkCollectionDiff)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["FunctClassLinkCollection"] = value;
            }
        }

        public AudienceDiff Audience
        {
            get
            {
                // A missing Audience entry reads back as null, not as an empty diff.
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Audience", out lPropertyTemp);
                }
                if (lPropertyTemp is AudienceDiff)
                {
                    return (AudienceDiff)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["Audience"] = value;
            }
        }

        /// <summary>
        /// Protocol links follow the same single-entry pattern as the other collections.
        /// </summary>
        public ProtocolLinkCollectionDiff ProtocolLinkCollection
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ProtocolLinkCollection", out lPropertyTemp);
                }
                if (lPropertyTemp is ProtocolLinkCollectionDiff)
                {
                    return (ProtocolLinkCollectionDiff)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["ProtocolLinkCollection"] = value;
            }
        }

        /// <summary>
        /// Related DiagComm references are one collection diff stored under
        /// RelatedDiagCommRefCollection.
        /// </summary>
        public RelatedDiagCommRefCollectionDiff RelatedDiagCommRefCollection
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("RelatedDiagCommRefCollection", out lPropertyTemp);
                }
                if (lPropertyTemp is RelatedDiagCommRefCollectionDiff)
                {
                    return (RelatedDiagCommRefCollectionDiff)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["RelatedDiagCommRefCollection"] = value;
            }
        }

        /// <summary>
        /// Precondition state references and state transition references are separate entries, so
        /// one can be set while the other stays null.
        /// </summary>
        public PreConditionStateRefCollectionDiff PreConditionStateRefCollection
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("PreConditionStateRefCollection", out lPropertyTemp);
                }
                if (lPropertyTemp is PreConditionStateRefCollectionDiff)
                {
                    return (PreConditionStateRefCollectionDiff)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["PreConditionStateRefCollection"] = value;
            }
        }

        public StateTransitionRefCollectionDiff StateTransitionRefCollection
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("StateTransitionRefCollection", out lPropertyTemp);
                }
                if (lPropertyTemp is StateTransitionRefCollectionDiff)
                {
                    return (StateTransitionRefCollectionDiff)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["StateTransitionRefCollection"] = value;
            }
        }

        /// <summary>
        /// Id, Oid and Semantic all use PrimitiveTypeDiff&lt;string&gt;, so the getters can tell
        /// them apart only by key, and the key strings must stay distinct.
        /// </summary>
        public PrimitiveTypeDiff<string> Id
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Id", out lPropertyTemp);
                }
                if (lPropertyTemp is PrimitiveTypeDiff<string>)
                {
                    return (PrimitiveTypeDiff<string>)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                // Assigning an Id diff does not touch Oid or any other entry.
                mProperties["Id"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Oid
        {
            get
            {
                // Oid uses the same string diff type as Id but has its own key.
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Oid", out lPropertyTemp);
                }
                if (lPropertyTemp is PrimitiveTypeDiff<string>)
                {
                    return (PrimitiveTypeDiff<string>)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["Oid"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Semantic
        {
            get
            {
                // Semantic reads only its own key, so an entry stored under Id is never returned
                // here.
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Semantic", out lPropertyTemp);
                }
                if (lPropertyTemp is PrimitiveTypeDiff<string>)
                {
                    return (PrimitiveTypeDiff<string>)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["Semantic"] = value;
            }
        }

        /// <summary>
        /// The diagnostic class is typed by the nested VDiagComm.VDiagClassType enum, and an entry
        /// of a different PrimitiveTypeDiff type reads back as null.
        /// </summary>
        public PrimitiveTypeDiff<VDiagComm.VDiagClassType> DiagnosticClass
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DiagnosticClass", out lPropertyTemp);
                }
                if (lPropertyTemp is PrimitiveTypeDiff<VDiagComm.VDiagClassType>)
                {
                    return (PrimitiveTypeDiff<VDiagComm.VDiagClassType>)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["DiagnosticClass"] = value;
            }
        }

        /// <summary>
        /// The three bool flags share the PrimitiveTypeDiff&lt;bool&gt; type and differ only in
        /// key.
        /// </summary>
        public PrimitiveTypeDiff<bool> IsMandatory
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("IsMandatory", out lPropertyTemp);
                }
                if (lPropertyTemp is PrimitiveTypeDiff<bool>)
                {
                    return (PrimitiveTypeDiff<bool>)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                // Writing null here stores a null entry, which IsMandatory then reports as null.
                mProperties["IsMandatory"] = value;
            }
        }

        public PrimitiveTypeDiff<bool> IsExecutable
        {
            get
            {
                // IsExecutable is independent of IsMandatory and IsFinal, even though all three
                // are bool diffs.
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("IsExecutable", out lPropertyTemp);
                }
                if (lPropertyTemp is PrimitiveTypeDiff<bool>)
                {
                    return (PrimitiveTypeDiff<bool>)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["IsExecutable"] = value;
            }
        }

        /// <summary>
        /// Like the other flags, IsFinal is null until some code stores it.
        /// </summary>
        public PrimitiveTypeDiff<bool> IsFinal
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("IsFinal", out lPropertyTemp);
                }
                if (lPropertyTemp is PrimitiveTypeDiff<bool>)
                {
                    return (PrimitiveTypeDiff<bool>)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["IsFinal"] = value;
            }
        }
        #endregion
        #region Database Accessor
        public new VDiagComm Left
        {
            // Hides the base Left with a VDiagComm view; the as cast gives null if the stored
            // object is of another type.
            get { return mLeft as VDiagComm; }
            // Accepts any VDiagComm, including instances of subclasses.
            set { mLeft = value; }
        }

        public new VDiagComm Right
        {
            get { return mRight as VDiagComm; }
            // Writes the inherited mRight field, which the typed getter above reads back.
            set { mRight = value; }
        }
        #endregion
        #region Constructors

        /// <summary>
        /// Passes both elements and the result straight to QualifiedDiff.
        /// </summary>
        public DiagCommDiff (VDiagComm left, VDiagComm right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// Fills in DiffResult.Unknown when no result is given.
        /// </summary>
        public DiagCommDiff (VDiagComm left, VDiagComm right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Builds an instance with no elements and an Unknown result; being private, it cannot be
        /// reached from outside the class.
        /// </summary>
        private DiagCommDiff ()
            : this(null, null, DiffResult.Unknown)
        {
        }
        #endregion
    }
}
