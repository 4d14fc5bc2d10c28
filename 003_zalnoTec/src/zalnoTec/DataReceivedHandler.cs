/*
 * Declares the callback signature for data-received events carrying DataReceivedEventArgs.
 */
namespace zalnoTec
{
    public delegate void DataReceivedHandler(object sender, DataReceivedEventArgs e);
}
