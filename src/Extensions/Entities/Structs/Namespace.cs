namespace E3series.Simplify.Extensions.Structs
{
}
