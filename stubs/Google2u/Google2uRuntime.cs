// Stand-in for the Google2u runtime (the interfaces that its generated tables implement). Not
// Google2u itself; the generated tables are the game's data, in src/Google2u.
namespace Google2u
{
	public interface IGoogle2uRow
	{
		int Length { get; }

		string this[int i] { get; }

		string GetStringDataByIndex(int index);

		string GetStringData(string colID);
	}

	public interface IGoogle2uDB
	{
		IGoogle2uRow GetGenRow(string in_RowString);
	}
}
