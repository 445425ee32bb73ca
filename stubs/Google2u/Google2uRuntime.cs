// Stand-in for the Google2u runtime (the interfaces that its generated tables implement). Not
// Google2u itself; the generated tables are the game's data, in src/Google2u. Nothing is called
// through the interfaces, so they hold nothing.
namespace Google2u
{
	public interface IGoogle2uRow
	{
	}

	public interface IGoogle2uDB
	{
	}
}
