/// <summary>
/// Keeps its observers and tells each of them a code.
/// </summary>
public interface Observable
{
	void setObserver(Observer myObserver);

	void notifyObservers(int variable);
}
