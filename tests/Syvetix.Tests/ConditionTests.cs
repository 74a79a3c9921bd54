using System;
using Syvetix.Types;
using Xunit;

namespace Syvetix.Tests
{
    public class ConditionTests
    {
        [Fact]
        public void PeriodRejectsEndBeforeStart()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => new Period(new DateTime(2024, 2, 1), new DateTime(2024, 1, 1)));
        }
    }
}
