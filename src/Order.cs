/*
 * Plain holder for one order's identifiers, prepaid flag and text lines; Lines starts null.
 */
using System.Collections.Generic;

namespace Print_Delivery_Order
{
    public class Order
    {
        public string DeliveryCompany { get; set; }
        public string OrderId { get; set; }
        public string Customer { get; set; }
        public bool Prepaid { get; set; }
        public List<string> Lines { get; set; }
    }
}
