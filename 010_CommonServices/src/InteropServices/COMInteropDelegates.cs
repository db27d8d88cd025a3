namespace CommonServices.InteropServices
{
	// delegate declarations
	public delegate void ConnectedChangedEventHandler(object sender, CancelableEventArgs e);
}
