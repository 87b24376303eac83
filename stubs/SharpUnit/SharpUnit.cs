// Stand-in for SharpUnit (a unit test kit for Unity): TestCase with SetUp/TearDown, the [UnitTest] mark and Assert.Equal.
using System;

namespace SharpUnit
{
    public class TestCase
    {
        public virtual void SetUp()
        {
        }

        public virtual void TearDown()
        {
        }
    }

    /// <summary>Marks a test method of a TestCase.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class UnitTest : Attribute
    {
    }

    public static class Assert
    {
        public static void Equal(object expected, object actual)
        {
            if (!object.Equals(expected, actual))
                throw new Exception("Expected " + expected + " but got " + actual);
        }
    }
}
