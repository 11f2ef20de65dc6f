namespace GameDataEditor {
	public class GDEUserData {
		public int money;
		public string nowcar;
		public float oil;
		// yyyy-MM-dd of the last daily bonus.
		public string dailyday;
	}
}
