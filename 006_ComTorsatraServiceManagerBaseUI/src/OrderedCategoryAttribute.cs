using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Category name with a numeric order for arranging categories.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class OrderedCategoryAttribute : Attribute
    {
        private readonly string name;
        private readonly int order;

        /// <summary>
        /// The text argument becomes Name.
        /// </summary>
        public OrderedCategoryAttribute(string text, int order)
        {
            name = text;
            this.order = order;
        }

        /// <summary>
        /// A category without an order of its own: it sorts as order 0.
        /// </summary>
        public OrderedCategoryAttribute(string text)
            : this(text, 0)
        {
        }

        public int Order
        {
            get { return order; }
        }

        public string Name
        {
            get { return name; }
        }
    }
}
