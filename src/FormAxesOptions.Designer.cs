namespace IMPServer
{
    partial class FormAxesOptions
    {
    }
}
