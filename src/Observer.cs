/// <summary>
/// Told by its Observable when something happened; the code says what (see Achievements).
/// </summary>
public interface Observer
{
	void observerUpdate(Observable myObservable, int variable);
}
