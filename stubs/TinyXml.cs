// Stand-in for the XML library built into the module: its node types, and a handle that holds
// one node pointer.
internal struct TiXmlNode { }
internal struct TiXmlDocument { }
internal struct TiXmlElement { }
internal struct TiXmlComment { }
internal struct TiXmlUnknown { }
internal struct TiXmlText { }
internal struct TiXmlDeclaration { }
internal unsafe struct TiXmlHandle { public TiXmlNode* node; }
