/*
 * Groups About items in a list that also carries a name.
 */
using System.Collections.Generic;
using CyveNix.Core.Models.About;
using Newtonsoft.Json;

namespace CyveNix.Core.ViewModels
{
    public class LegalGroup : List<About>
    {
        public string Name { get; set; }
    }
}
