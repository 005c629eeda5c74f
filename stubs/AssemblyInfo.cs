// Stand-in for the outside web-control framework: lets the project and its tests see internal members.
using System.Runtime.CompilerServices;
[assembly: InternalsVisibleTo("Bootstrap")]
[assembly: InternalsVisibleTo("Tests")]
