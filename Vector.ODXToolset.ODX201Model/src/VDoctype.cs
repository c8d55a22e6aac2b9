/*
 * Serializable set of ODX document kinds, with endDoctype as the last member.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public enum VDoctype
  {
    DO_Flash,
    DO_Container,
    DO_Layer,
    DO_MultipleEcuJobSpec,
    DO_ComparamSpec,
    DO_VehicleInfoSpec,
    endDoctype
  }
}
