/*
 * Holds one order's shipping fields as a ServiceStack request answered by OrderResponse, with undo
 * support. Tracked setters go through SetProperty, which snapshots the object on the first real
 * change, sets IsDirty and raises PropertyChanged. CancelChanges restores the snapshot,
 * AcceptChanges keeps the current values, and both discard it. Id bypasses tracking.
 */
using System;
using ServiceStack.DataAnnotations;
using ServiceStack.ServiceHost;

namespace Com.CalvaZa.RemoteShip.Common
{
	using System.Runtime.CompilerServices;

	[Serializable]
	public class OrderUpdate : System.ComponentModel.INotifyPropertyChanged, IReturn<OrderResponse>
	{
		private OrderUpdate backupCopy;

		public int Id { get; set; }

		private byte shipStatusId;
		public byte ShipStatusId
		{
			get { return shipStatusId; }
			set { SetProperty(ref shipStatusId, value); }
		}

		private DateTime? shippingDate;
		public DateTime? ShippingDate
		{
			get { return shippingDate; }
			set { SetProperty(ref shippingDate, value); }
		}

		private decimal shippingPriceTotal;
		public decimal ShippingPriceTotal
		{
			get { return shippingPriceTotal; }
			set { SetProperty(ref shippingPriceTotal, value); }
		}

		private decimal shippingWeightTotal;
		public decimal ShippingWeightTotal
		{
			get { return shippingWeightTotal; }
			set { SetProperty(ref shippingWeightTotal, value); }
		}

		private string trackingNumber;
		public string TrackingNumber
		{
			get { return trackingNumber; }
			set { SetProperty(ref trackingNumber, value); }
		}

		public bool IsDirty { get; private set; }
		/// <summary>
		/// Serializers that follow the ShouldSerialize naming pattern leave IsDirty out of the
		/// payload.
		/// </summary>
		public bool ShouldSerializeIsDirty()
		{
			return false;
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			// The local copy stops an unsubscribe on another thread from nulling the handler
			// between the check and the call.
			var handler = PropertyChanged;
			if (handler != null) handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		protected bool SetProperty<T>(
			ref T storage, T value,
			[CallerMemberName] String propertyName = null)
		{
			// An equal value returns false with no snapshot, no dirty flag and no event.
			if (object.Equals(storage, value)) return false;
			// The clone is taken before storage changes, so it holds the pre-edit values, and
			// later edits keep that first snapshot.
			if (backupCopy == null)
				backupCopy = MemberwiseClone() as OrderUpdate;

			storage = value;
			this.IsDirty = true;
			this.OnPropertyChanged(propertyName);
			return true;
		}

		public void CancelChanges()
		{
			if (backupCopy != null)
			{
				// These setters raise PropertyChanged and set IsDirty but take no new snapshot
				// while backupCopy is set, so the reset lines must come after them.
				ShipStatusId = backupCopy.ShipStatusId;
				ShippingDate = backupCopy.ShippingDate;
				ShippingPriceTotal = backupCopy.ShippingPriceTotal;
				ShippingWeightTotal = backupCopy.ShippingWeightTotal;
				TrackingNumber = backupCopy.TrackingNumber;
			}
			IsDirty = false;
			backupCopy = null;
		}

		public void AcceptChanges()
		{
			IsDirty = false;
			backupCopy = null;
		}
	}
}
