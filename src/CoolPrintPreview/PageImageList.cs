/*
 * A list of images with no members of its own beyond List.
 */
using System.Collections.Generic;
using System.Drawing;

namespace CoolPrintPreview
{
    internal class PageImageList : List<Image>
    {
        public PageImageList()
            : base()
        { }
    }
}
