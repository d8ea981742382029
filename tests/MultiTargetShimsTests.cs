/*
 * Unit tests that pin down what CompileFast, GetTypeInfo and GetCustomAttribute return, using a
 * small Animal and Dog hierarchy whose properties carry Tag attributes.
 */
using System;
using System.Linq.Expressions;
using Xunit;

namespace TestBase
{
    public class MultiTargetShimsTests
    {
        /// <summary>
        /// AllowMultiple lets Both carry two tags, so the lookup has to choose one, and the tests
        /// expect "a".
        /// </summary>
        [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
        public class TagAttribute : Attribute
        {
            public string Text;
            public TagAttribute(string text)
            {
                Text = text;
            }
        }

        public class Animal
        {
            [Tag("name")] public virtual string Name { get; set; }
            [Tag("a"), Tag("b")] public string Both { get; set; }
            public string Plain { get; set; }
        }

        public class Dog : Animal
        {
            /// <summary>
            /// Dog.Name has no Tag of its own, and the Dog row expects "name" taken from
            /// Animal.Name.
            /// </summary>
            public override string Name { get; set; }
        }

        [Fact]
        public void CompileFastRunsTheExpression()
        {
            Expression<Func<int, int>> twice = x => x * 2;
            Assert.Equal(6, twice.CompileFast()(3));
        }

        [Fact]
        public void GetTypeInfoReturnsTheType()
        {
            // Same checks reference identity, so an equal but distinct object would fail.
            Assert.Same(typeof(Dog), typeof(Dog).GetTypeInfo());
        }

        [Theory]
        [InlineData(typeof(Animal), "Name", "name")]
        [InlineData(typeof(Dog), "Name", "name")]
        [InlineData(typeof(Animal), "Both", "a")]
        [InlineData(typeof(Animal), "Plain", null)]
        public void GetCustomAttributeFindsTheFirstThatApplies(Type type, string property, string expected)
        {
            // ?.Text turns a missing attribute into null, which the Plain row expects.
            Assert.Equal(expected, type.GetProperty(property).GetCustomAttribute<TagAttribute>()?.Text);
        }
    }
}
