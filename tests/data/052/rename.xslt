<?xml version="1.0" encoding="UTF-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" encoding="UTF-8"/>
  <xsl:param name="BioCTS_FileName"/>
  <xsl:template match="/a">
    <c file="{$BioCTS_FileName}"><xsl:value-of select="b"/></c>
  </xsl:template>
</xsl:stylesheet>
