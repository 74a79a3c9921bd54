/*
 * Supplies the current local and UTC time through an injectable interface.
 */
using System;

namespace Syvetix.Abstractions.Application {
    public interface ICurrentDateTimeProvider {
        DateTime Now();
        DateTime UtcNow();
    }
}
