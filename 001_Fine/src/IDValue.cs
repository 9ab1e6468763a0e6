/*
 * Pairs a fixed integer ID with any object; its text form is the value's ToString alone.
 */
namespace Fine {
	public class IDValue {
		int id;
		object value;

		public int ID {
			get { return id; }
		}

		public object Value {
			get { return value; }
		}

		public IDValue(int id, object value) {
			this.id = id;
			this.value = value;
		}

		public override string ToString() {
			return value.ToString();
		}
	}
}
