namespace LIS.Tests
{
}
