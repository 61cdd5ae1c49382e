using System;

namespace Lanraren
{
    /// <summary>
    /// The bracelet card: its fields as a column spec for CommonUtils.strToDataTable. i1 is the
    /// barcode, i2 the article, i4 the table, i5 and l11/l12 the price lines, i11 the amount, c1
    /// and c2 the name lines, l9 the year label, l10 the date or ZE number and l13 the note.
    /// </summary>
    public class RenArt
    {
        public String Format()
        {
            return "i1=S,i2=S,i4=S,i5=S,i11=d,c1=S,c2=S,l9=S,l10=S,l11=S,l12=S,l13=S";
        }
    }
}
