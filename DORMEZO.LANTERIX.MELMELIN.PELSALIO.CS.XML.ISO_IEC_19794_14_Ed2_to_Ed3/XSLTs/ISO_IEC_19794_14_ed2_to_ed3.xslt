<?xml version="1.0" encoding="utf-8"?>
<!-- ISO/IEC 19794-14 ed2 DNA XML to ed3, in its plainest form: every ed2 element is copied into the
     ed3 namespace with its attributes and text, the version becomes 5.0, and the RepresentationSource
     values ed3 renamed (...Stain to ...Evidence; the only ed2 values ed3 lists no more) are translated. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
                xmlns:ed2="http://standards.iso.org/iso-iec/19794/-14/ed-2" exclude-result-prefixes="ed2">
  <xsl:output method="xml" indent="yes" encoding="utf-8"/>
  <xsl:variable name="ed3" select="'http://standards.iso.org/iso-iec/19794/-14/ed-3'"/>

  <xsl:template match="ed2:*">
    <xsl:element name="{local-name()}" namespace="{$ed3}">
      <xsl:apply-templates select="@*|node()"/>
    </xsl:element>
  </xsl:template>

  <xsl:template match="ed2:GeneralHeader/ed2:Version">
    <Version xmlns="http://standards.iso.org/iso-iec/19794/-14/ed-3"><Major>5</Major><Minor>0</Minor></Version>
  </xsl:template>

  <xsl:template match="ed2:RepresentationSource/text()[. = 'MixedStain' or . = 'SingleSourceStain' or . = 'MixedOrSingleSourceStain' or . = 'DeconvolutedFromMixedStain']">
    <xsl:value-of select="concat(substring-before(., 'Stain'), 'Evidence')"/>
  </xsl:template>

  <xsl:template match="@*|comment()|text()|processing-instruction()">
    <xsl:copy/>
  </xsl:template>
</xsl:stylesheet>
