/*
 * Product record whose Version Guid serves as its HTTP entity tag.
 */
namespace Lesson2
{
    using System;

    public class Product
    {
        public string ProductId { get; set; }
        public string Name { get; set; }
        public Guid Version { get; set; }
    }
}
