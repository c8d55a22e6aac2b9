/*
 * Defines the diff for gateway logical links in two layers. The abstract LogicalLinkDiff holds
 * what a logical-link comparison shares: child diffs for link references, proxy and comparam
 * collections, the protocol stack link and the Id and Oid strings. All of these are kept in the
 * inherited mProperties map by name, and its Left and Right are typed as VLogicalLink.
 * GatewayLogicalLinkDiff adds a Semantic string diff, narrows Left and Right to
 * VGatewayLogicalLink and supplies both Accept overloads. Both classes read and write the same
 * mLeft, mRight and mProperties, so a value set through either layer is visible through the other.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Declares no Accept override; dispatch is left to subclasses such as GatewayLogicalLinkDiff.
    /// </summary>
    public abstract class LogicalLinkDiff : QualifiedDiff, IDiffElement
    {
        public GatewayLogicalLinkLinkCollectionDiff GatewayLogicalLinkLinkCollection
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("GatewayLogicalLinkLinkCollection", out element);
                // Null if the map is absent, the key is missing, or the entry is another diff
                // type.
                return element as GatewayLogicalLinkLinkCollectionDiff;
            }
            set
            {
                mProperties["GatewayLogicalLinkLinkCollection"] = value;
            }
        }

        public PhysicalVehicleLinkLinkDiff PhysicalVehicleLinkRef
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("PhysicalVehicleLinkRef", out element);
                return element as PhysicalVehicleLinkLinkDiff;
            }
            set
            {
                // The key is the property name, not the name of the returned link diff type;
                // getter and setter must keep using this same string.
                mProperties["PhysicalVehicleLinkRef"] = value;
            }
        }

        public ProtocolLinkDiff ProtocolRef
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("ProtocolRef", out element);
                return element as ProtocolLinkDiff;
            }
            set
            {
                mProperties["ProtocolRef"] = value;
            }
        }

        public FunctionalGroupLinkDiff FunctionalGroupRef
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("FunctionalGroupRef", out element);
                return element as FunctionalGroupLinkDiff;
            }
            set
            {
                mProperties["FunctionalGroupRef"] = value;
            }
        }

        public BaseVariantLinkDiff BaseVariantRef
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("BaseVariantRef", out element);
                return element as BaseVariantLinkDiff;
            }
            set
            {
                mProperties["BaseVariantRef"] = value;
            }
        }

        /// <summary>
        /// Collection children are stored as single collection diff objects under one key each, not
        /// as one entry per item.
        /// </summary>
        public EcuProxyLinkCollectionDiff EcuProxyLinkCollection
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("EcuProxyLinkCollection", out element);
                return element as EcuProxyLinkCollectionDiff;
            }
            set
            {
                mProperties["EcuProxyLinkCollection"] = value;
            }
        }

        public LinkComparamRefCollectionDiff LinkComparamRefCollection
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("LinkComparamRefCollection", out element);
                return element as LinkComparamRefCollectionDiff;
            }
            set
            {
                mProperties["LinkComparamRefCollection"] = value;
            }
        }

        public ProtStackLinkDiff ProtStackSnref
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("ProtStackSnref", out element);
                return element as ProtStackLinkDiff;
            }
            set
            {
                mProperties["ProtStackSnref"] = value;
            }
        }

        /// <summary>
        /// Id and Oid are compared as plain string diffs, apart from the link-valued children
        /// above.
        /// </summary>
        public PrimitiveTypeDiff<string> Id
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("Id", out element);
                return element as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Id"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Oid
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("Oid", out element);
                return element as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Oid"] = value;
            }
        }

        public VLogicalLink Left
        {
            get
            {
                // Returns null whenever mLeft is not a VLogicalLink.
                return mLeft as VLogicalLink;
            }
            set
            {
                mLeft = value;
            }
        }

        public VLogicalLink Right
        {
            get
            {
                return mRight as VLogicalLink;
            }
            set
            {
                mRight = value;
            }
        }

        /// <summary>
        /// Public, but because the class is abstract this runs only through a subclass constructor
        /// such as GatewayLogicalLinkDiff's.
        /// </summary>
        public LogicalLinkDiff(VLogicalLink left, VLogicalLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public LogicalLinkDiff(VLogicalLink left, VLogicalLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Reachable only from inside this class; it fixes both sides to null and the result to
        /// Unknown.
        /// </summary>
        private LogicalLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }

    /// <summary>
    /// Concrete logical-link diff; it inherits every LogicalLinkDiff property and adds Semantic.
    /// </summary>
    public class GatewayLogicalLinkDiff : LogicalLinkDiff, IDiffElement
    {
        public PrimitiveTypeDiff<string> Semantic
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("Semantic", out element);
                return element as PrimitiveTypeDiff<string>;
            }
            set
            {
                // Stored in the same map as the inherited properties, so its key must stay
                // distinct from theirs or one entry would overwrite the other.
                mProperties["Semantic"] = value;
            }
        }

        /// <summary>
        /// Hides the VLogicalLink-typed Left of the base. Both read mLeft, but this view yields
        /// null unless the stored object is a VGatewayLogicalLink, even when the base view returns
        /// it.
        /// </summary>
        public VGatewayLogicalLink Left
        {
            get
            {
                return mLeft as VGatewayLogicalLink;
            }
            set
            {
                mLeft = value;
            }
        }

        /// <summary>
        /// Hides the base Right the same way as Left; which property runs depends on the static
        /// type of the reference used.
        /// </summary>
        public VGatewayLogicalLink Right
        {
            get
            {
                return mRight as VGatewayLogicalLink;
            }
            set
            {
                mRight = value;
            }
        }

        /// <summary>
        /// Passes the gateway elements up as VLogicalLink, so the base constructors see them as
        /// plain logical links.
        /// </summary>
        public GatewayLogicalLinkDiff(VGatewayLogicalLink left, VGatewayLogicalLink right, DiffResult result)
            : base(left, right, result)
        {
        }

        public GatewayLogicalLinkDiff(VGatewayLogicalLink left, VGatewayLogicalLink right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Gives a diff with null sides and an Unknown result.
        /// </summary>
        private GatewayLogicalLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
        {
            // Dispatches to the gateway-specific visit method, not to a generic logical-link one.
            visitor.VisitGatewayLogicalLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added diff passes Right to the element visitor; any other result passes Left.
            if (this.Result == DiffResult.Added)
                visitor.VisitGatewayLogicalLink(this.Right);
            else
                visitor.VisitGatewayLogicalLink(this.Left);
        }
    }
}
