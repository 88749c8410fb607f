/*
 * Checks Order's change tracking. Setting a property to the value it already holds neither marks
 * the order dirty nor raises PropertyChanged. A real change does both and names the property.
 * AcceptChanges makes the current values the baseline. CancelChanges puts every tracked field back
 * to that baseline, even after a field has been changed several times.
 */
using System;
using System.Collections.Generic;
using Com.CalvaZa.RemoteShip.Common;
using Xunit;

namespace Com.CalvaZa.Tests.Common
{
    public class OrderUpdateTests
    {
        [Fact]
        public void ChangeMarksDirtyAndRaisesPropertyChangedButEqualValueDoesNot()
        {
            var order = new Order { Id = 7 };
            var changed = new List<string>();
            order.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            // A new order's tracking number is already null, so this assignment counts as no
            // change.
            order.TrackingNumber = null;
            Assert.False(order.IsDirty);
            Assert.Empty(changed);

            order.TrackingNumber = "1Z999";
            Assert.True(order.IsDirty);
            Assert.Equal(new[] { "TrackingNumber" }, changed);
        }

        [Fact]
        public void CancelChangesRestoresTheValuesFromBeforeTheFirstChange()
        {
            var date = new DateTime(2026, 1, 2);
            var order = new Order { Id = 1 };
            order.ShipStatusId = 2;
            order.ShippingDate = date;
            order.ShippingPriceTotal = 4.5m;
            order.ShippingWeightTotal = 1.25m;
            order.TrackingNumber = "A";
            order.AcceptChanges();

            // The status is changed twice. Cancelling must restore 2, the accepted value, not the
            // intermediate 10.
            order.ShipStatusId = 10;
            order.ShipStatusId = 3;
            order.ShippingDate = null;
            order.ShippingPriceTotal = 9m;
            order.ShippingWeightTotal = 7m;
            order.TrackingNumber = "B";
            order.CancelChanges();

            Assert.False(order.IsDirty);
            Assert.Equal(2, order.ShipStatusId);
            Assert.Equal(date, order.ShippingDate);
            Assert.Equal(4.5m, order.ShippingPriceTotal);
            Assert.Equal(1.25m, order.ShippingWeightTotal);
            Assert.Equal("A", order.TrackingNumber);
        }

        [Fact]
        public void AcceptChangesKeepsTheNewValuesAndClearsDirty()
        {
            var order = new Order { Id = 1 };
            order.ShipStatusId = 3;
            order.AcceptChanges();
            Assert.False(order.IsDirty);

            // After AcceptChanges there is nothing left to cancel, so the accepted 3 stays.
            order.CancelChanges();
            Assert.Equal(3, order.ShipStatusId);
        }
    }
}
