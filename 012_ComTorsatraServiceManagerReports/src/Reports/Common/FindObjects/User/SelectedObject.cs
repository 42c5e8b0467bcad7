/*
 * Wraps a value with a Selected flag that starts true and can be toggled later.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User {
	internal class SelectedObject<T> : ISelectedObject {
		public SelectedObject(T value) {
			Value = value;
			Selected = true;
		}

		public T Value { get; private set; }

		public bool Selected { get; set; }
	}
}
