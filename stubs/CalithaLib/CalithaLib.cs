// Stand-in for CalithaLib.dll, the support library that ships beside the Calitha parser engine.
// No registry serves it; the converter calls nothing in it, but checks that the file is present
// at start and lists its name, description and version in the About box.
