<?xml version="1.0" encoding="utf-8"?>
<!-- CMF 3.3 R11 (CODIS import file) to ISO/IEC 19794-14 ed2 DNA XML, in its plainest form: the
     file header becomes the general header, each SPECIMEN a representation with one STR data
     block whose loci and alleles are copied over. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
                xmlns:c="urn:CODISImportFile-schema" xmlns="http://standards.iso.org/iso-iec/19794/-14/ed-2" exclude-result-prefixes="c">
  <xsl:output method="xml" indent="yes" encoding="utf-8"/>
  <xsl:param name="BioCTS_TransactionId"/>
  <xsl:param name="BioCTS_FileName"/>

  <xsl:template match="/c:CODISImportFile">
    <DnaData>
      <GeneralHeader>
        <Version><Major>4</Major><Minor>0</Minor></Version>
        <Transaction>
          <TransactionId><xsl:value-of select="$BioCTS_TransactionId"/></TransactionId>
          <CommunicationDirection>Request</CommunicationDirection>
        </Transaction>
        <SendingParty><OrganizationCode><xsl:value-of select="c:SOURCELAB"/></OrganizationCode><OrganizationPOCName><xsl:value-of select="c:SUBMITBYUSERID"/></OrganizationPOCName></SendingParty>
        <ReceivingParty><OrganizationCode><xsl:value-of select="c:DESTINATIONORI"/></OrganizationCode></ReceivingParty>
        <DateAndTimeOfDataSubmitting>
          <xsl:value-of select="c:SUBMITDATETIME"/>
          <xsl:if test="not(contains(c:SUBMITDATETIME, 'Z')) and not(contains(substring-after(c:SUBMITDATETIME, 'T'), '+')) and not(contains(substring-after(c:SUBMITDATETIME, 'T'), '-'))">Z</xsl:if>
        </DateAndTimeOfDataSubmitting>
        <xsl:comment> Converted from <xsl:value-of select="$BioCTS_FileName"/> </xsl:comment>
      </GeneralHeader>
      <xsl:if test="c:SPECIMEN">
        <Representations>
          <xsl:apply-templates select="c:SPECIMEN"/>
        </Representations>
      </xsl:if>
    </DnaData>
  </xsl:template>

  <xsl:template match="c:SPECIMEN">
    <xsl:variable name="forensic" select="starts-with(c:SPECIMENCATEGORY, 'Forensic')"/>
    <Representation>
      <Request><RequestCategory>DataSubmission</RequestCategory></Request>
      <DnaProfileIdBlock>
        <DnaProfileId><xsl:value-of select="c:SPECIMENID"/></DnaProfileId>
        <OrganizationCode><xsl:value-of select="../c:SOURCELAB"/></OrganizationCode>
      </DnaProfileIdBlock>
      <RepresentationSource>
        <xsl:choose>
          <xsl:when test="$forensic">MixedOrSingleSourceStain</xsl:when>
          <xsl:otherwise>Person</xsl:otherwise>
        </xsl:choose>
      </RepresentationSource>
      <RepresentationCategory>
        <xsl:choose>
          <xsl:when test="$forensic">Forensic</xsl:when>
          <xsl:when test="c:SPECIMENCATEGORY = 'Convicted Offender'">ConvictedOffender</xsl:when>
          <xsl:when test="c:SPECIMENCATEGORY = 'Arrestee'">Arrestee</xsl:when>
          <xsl:when test="c:SPECIMENCATEGORY = 'Missing Person'">MissingPerson</xsl:when>
          <xsl:when test="c:SPECIMENCATEGORY = 'Unidentified Person'">UnidentifiedPerson</xsl:when>
          <xsl:otherwise>Unspecified</xsl:otherwise>
        </xsl:choose>
      </RepresentationCategory>
      <RepresentationDonor>
        <RepresentationDonorIndicator>
          <xsl:choose>
            <xsl:when test="$forensic">Unknown</xsl:when>
            <xsl:otherwise>Known</xsl:otherwise>
          </xsl:choose>
        </RepresentationDonorIndicator>
      </RepresentationDonor>
      <xsl:if test="c:LOCUS">
        <DnaDataBlocks>
          <DnaDataBlock>
            <DnaTypingTechnology>STR</DnaTypingTechnology>
            <xsl:if test="../c:BATCHID != ''"><BatchId><xsl:value-of select="../c:BATCHID"/></BatchId></xsl:if>
            <xsl:if test="../c:KIT != ''"><KitId><xsl:value-of select="../c:KIT"/></KitId></xsl:if>
            <LociInformation>
              <xsl:apply-templates select="c:LOCUS"/>
            </LociInformation>
          </DnaDataBlock>
        </DnaDataBlocks>
      </xsl:if>
    </Representation>
  </xsl:template>

  <xsl:template match="c:LOCUS">
    <LocusInformation>
      <LocusHeader>
        <LocusMarker><xsl:value-of select="c:LOCUSNAME"/></LocusMarker>
        <LocusStatus>Normal</LocusStatus>
      </LocusHeader>
      <AlleleCalls>
        <xsl:for-each select="c:ALLELE">
          <AlleleCall><Operator>Equal</Operator><AlleleValue><xsl:value-of select="c:ALLELEVALUE"/></AlleleValue></AlleleCall>
        </xsl:for-each>
      </AlleleCalls>
    </LocusInformation>
  </xsl:template>
</xsl:stylesheet>
