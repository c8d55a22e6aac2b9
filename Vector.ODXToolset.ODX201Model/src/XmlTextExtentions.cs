/*
 * Removes from a string the characters XML does not allow, keeping valid single characters and
 * properly ordered surrogate pairs.
 */
using System.Xml;
using System.Linq;

namespace Vector.ODXToolset.ODX201Model
{
  public static class XmlTextExtentions
  {
    public static string ToValidXmlString(this string str)
    {
      string sBuff = str.Select((c, i) => new
      {
        c1 = c,
        c2 = i + 1 < str.Length ? str[i + 1] : '\0',
        v = XmlConvert.IsXmlChar(c),                          // see production [2] 
        p = i + 1 < str.Length ? XmlConvert.IsXmlSurrogatePair(str[i + 1], c) : false,           // see production [3] 
        pp = i > 0 ? XmlConvert.IsXmlSurrogatePair(c, str[i - 1]) : false                       // see production [4] 

      })
      .Aggregate("", (s, c) =>
      {
        // A high surrogate followed by its low surrogate appends both, and the low one is then
        // skipped here; a lone surrogate or an invalid character such as U+0001 is dropped.
        if (c.pp) return s;
        else if (c.v) s += c.c1;
        else if (c.p) s += c.c1.ToString() + c.c2;
        return s;
      }
      );

      return sBuff;
    }
  }
}
